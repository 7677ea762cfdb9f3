/*
 * Re-sorts every particle renderer under this object, including itself and inactive children,
 * around one TargetLayer while keeping each one's own offset.
 */
using UnityEngine;

namespace LogoScripts
{
    public class ParticleLayerSet : MonoBehaviour
    {
        public int TargetLayer;

        public ParticleLayerSet()
        {
        }

        public void SetTargetLowLayer()
        {
            foreach (Transform item in this.transform.GetComponentsInChildren<Transform>(true))
            {
                ParticleSystem ps = item.GetComponent<ParticleSystem>();
                if (ps != null)
                {
                    ParticleBaseInfo pbi = item.GetComponent<ParticleBaseInfo>();
                    if (pbi != null)
                    {
                        // Example: TargetLayer 100 and BaseLayer 2 give sortingOrder 102; particle
                        // objects without ParticleBaseInfo keep their order.
                        ps.GetComponent<Renderer>().sortingOrder = TargetLayer + pbi.BaseLayer;
                    }
                }
            }
        }
    }
}
