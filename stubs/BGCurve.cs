// Stand-in for the BGCurve plugin: a curve of a length the scene sets, and a linear cursor that
// moves Speed units a second along it and, at its end, stops and sets Speed to 0.
using System;
using UnityEngine;
using BansheeGz.BGSpline.Curve;

namespace BansheeGz.BGSpline.Curve {

	public class BGCurve : MonoBehaviour {
		public float length;
	}
}

namespace BansheeGz.BGSpline.Components {

	public class BGCcCursorChangeLinear : MonoBehaviour {
		public float Speed;
		public float distance;

		void Update () {
			float length = GetComponent<BGCurve>().length;
			distance = Math.Min(distance + Speed * Time.deltaTime, length);
			if (distance >= length) Speed = 0;
		}
	}
}
