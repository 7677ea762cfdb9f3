/*
 * Spins its object in LateUpdate about any combination of local axes, at the same rate on every
 * enabled axis.
 */
using UnityEngine;

namespace LogoScripts
{
    public class EffectRotation : MonoBehaviour
    {
        public bool xRotate;
        public bool yRotate;
        public bool zRotate;

        public float Speed;

        public EffectRotation()
        {
            this.Speed = 10f;
        }

        private void Start()
        {
        }

        private void Update()
        {
        }

        private void LateUpdate()
        {
            if (xRotate || yRotate || zRotate)
            {
                float x = 0, y = 0, z = 0;
                if (xRotate)
                {
                    // Scaling by frame time keeps the rate per second: with Speed 10 and a 0.02 s
                    // frame, each enabled axis turns 0.2 degrees.
                    x = Time.deltaTime * Speed;
                }
                if (yRotate)
                {
                    y = Time.deltaTime * Speed;
                }
                if (zRotate)
                {
                    z = Time.deltaTime * Speed;
                }
                transform.localEulerAngles += new Vector3(x, y, z);
            }
        }
    }
}
