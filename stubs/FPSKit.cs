// Stand-in for the first-person kit whose scripts src/touchcotrols.cs looks up: declarations only.
using UnityEngine;

public class GunHanddle : MonoBehaviour {}

public class FPSController : MonoBehaviour {}

public class TouchScreenVal {}
