// Stand-in for the EVP vehicle physics package: a vehicle that moves along its forward axis by throttle and
// brake, its audio, the vehicle manager and the follow camera's settings.
using UnityEngine;

namespace EVP
{
    public class VehicleController : MonoBehaviour
    {
        public float throttleInput, brakeInput, steerInput, damage;
        public float acceleration = 8f, braking = 15f;
        public float speed => Vector3.Dot(GetComponent<Rigidbody>().velocity, transform.forward);

        /// <summary>
        /// Moves the body straight along its forward axis from throttle and brake only; steerInput
        /// is read nowhere, so the car never turns, unlike the real package's controller, which
        /// steers its wheels.
        /// </summary>
        void FixedUpdate()
        {
            float v = speed + Mathf.Clamp(throttleInput, -1, 1) * acceleration * Time.deltaTime;
            float b = Mathf.Clamp(brakeInput, 0, 1) * braking * Time.deltaTime;
            v = v > 0 ? Mathf.Max(0, v - b) : Mathf.Min(0, v + b);
            GetComponent<Rigidbody>().velocity = transform.forward * v;
            transform.position += transform.forward * (v * Time.deltaTime);
        }
    }

    public class VehicleAudio : MonoBehaviour
    {
        public int simulatedGear
        {
            get
            {
                float s = GetComponent<VehicleController>().speed;
                return s < -0.1f ? -1 : s < 0.1f ? 0 : (int)Mathf.Min(5, 1 + s / 10);
            }
        }

        public void MuteSound(bool mute) => GetComponent<AudioSource>().mute = mute;
    }

    public class VehicleManager : MonoBehaviour
    {
        public VehicleController[] vehicles;
        int current;

        public void SelectNextVehicle()
        {
            vehicles[current].gameObject.SetActive(false);
            current = (current + 1) % vehicles.Length;
            vehicles[current].gameObject.SetActive(true);
        }

        public void RepairCar() => vehicles[current].damage = 0;

        public void HandleOutOfTimeTricksMode()
        {
            vehicles[current].throttleInput = 0;
            vehicles[current].GetComponent<Rigidbody>().velocity = Vector3.zero;
        }
    }

    public class CameraSmoothFollow : MonoBehaviour { public static float distance = 5f, height = 2f; }
}
