/*
 * Stores a sorting offset that ParticleLayerSet adds to TargetLayer for this object's particle
 * renderer.
 */
using UnityEngine;

namespace LogoScripts
{
    public class ParticleBaseInfo : MonoBehaviour
    {
        public int BaseLayer;

        public ParticleBaseInfo()
        {
        }

        private void Start()
        {
        }

        private void Update()
        {
        }
    }
}
