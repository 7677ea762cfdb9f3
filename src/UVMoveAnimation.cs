/*
 * Plays a sprite-sheet animation by moving the main texture window of the assigned material across
 * a grid of frames. Init sizes the window to one cell and shows frame 0. LateUpdate then waits
 * waitToBegin seconds and afterwards advances one frame every delay seconds, wrapping after count
 * frames.
 */
using UnityEngine;

namespace LogoScripts
{
    public class UVMoveAnimation : MonoBehaviour
    {
        public Material TargetRenderer;
        public int HorizontalNumber;
        public int VerticalNumber;
        public float delay;
        public float waitToBegin;
        public int NeedFrame;
        private int count;
        private int nowNumber;
        private float nowTime;
        private bool begin;
        private Vector2 tempSize;

        public UVMoveAnimation()
        {
            this.HorizontalNumber = 2;
            this.VerticalNumber = 2;
            this.delay = 1f;
            // -1 means play every cell of the grid; any other value limits playback to the first
            // NeedFrame cells.
            this.NeedFrame = -1;
            this.count = 1;
            this.tempSize = Vector2.one;
        }

        private void Start()
        {
            Init();
        }

        private void Init()
        {
            if (NeedFrame != -1)
            {
                this.count = NeedFrame;
            }
            else
            {
                this.count = HorizontalNumber * VerticalNumber;
            }
            tempSize.x = 1.0f / HorizontalNumber;
            tempSize.y = 1.0f / VerticalNumber;
            TargetRenderer.SetTextureScale("_MainTex", tempSize);
            // Cells are read left to right from the top row, with integer division picking the
            // row: in a 2x2 grid, frame 3 gives offset (0.5, 0), the bottom-right cell.
            TargetRenderer.SetTextureOffset("_MainTex", new Vector2(nowNumber % HorizontalNumber * tempSize.x, 1.0f - tempSize.y - nowNumber / HorizontalNumber * tempSize.y));
        }

        private void LateUpdate()
        {
            if (begin)
            {
                nowTime += Time.deltaTime;
                if (nowTime >= delay)
                {
                    nowTime = 0.0f;
                    nowNumber++;
                    this.ChangeToNumber();
                }
            }
            else
            {
                nowTime += Time.deltaTime;
                if (nowTime >= waitToBegin)
                {
                    nowTime = 0.0f;
                    begin = true;
                }
            }
        }

        private void ChangeToNumber()
        {
            // Wraps the frame before it is used, so the sequence loops back to the first cell.
            this.nowNumber %= this.count;
            if (TargetRenderer != null)
                TargetRenderer.SetTextureOffset("_MainTex", new Vector2(nowNumber % HorizontalNumber * tempSize.x, 1.0f - tempSize.y - nowNumber / HorizontalNumber * tempSize.y));
        }
    }
}
