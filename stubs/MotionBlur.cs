// Stand-in for the engine's motion blur image effect: only whether it is enabled.
public class MotionBlur : UnityEngine.Behaviour { }
