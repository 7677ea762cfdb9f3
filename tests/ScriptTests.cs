/*
 * Drives each script through the stub engine's SendMessage and checks the values it leaves behind.
 * These are the rotation angles after two LateUpdates, the sorting orders after one
 * SetTargetLowLayer call, and the material's scale and offsets as the animation waits and then
 * advances. Each test sets Time.deltaTime before it sends messages.
 */
using LogoScripts;
using UnityEngine;
using Xunit;

// One class, since Time.deltaTime is shared.
public class ScriptTests
{
    [Fact]
    public void EffectRotationTurnsOnlyTheEnabledAxis()
    {
        GameObject spinner = new GameObject();
        spinner.AddComponent<EffectRotation>().xRotate = true;
        Time.deltaTime = 0.5f;
        spinner.SendMessage("LateUpdate");
        spinner.SendMessage("LateUpdate");
        // Two calls of 0.5 make one second, so the expected 10 means ten degrees per second on x;
        // y and z stay 0 because only xRotate is set.
        Assert.Equal(new Vector3(10f, 0f, 0f), spinner.GetComponent<Transform>().localEulerAngles);
    }

    [Fact]
    public void SetTargetLowLayerOrdersOnlyParticleSystemsWithBaseInfo()
    {
        ParticleLayerSet layerSet = new GameObject().AddComponent<ParticleLayerSet>();
        layerSet.TargetLayer = 100;
        Renderer[] renderers = new Renderer[3];
        for (int i = 0; i < 3; i++)
        {
            // 0: a particle system with ParticleBaseInfo, 1: one without, 2: no particle system.
            GameObject child = new GameObject();
            child.GetComponent<Transform>().SetParent(layerSet.transform);
            renderers[i] = child.AddComponent<Renderer>();
            renderers[i].sortingOrder = 5;
            if (i != 1)
            {
                child.AddComponent<ParticleBaseInfo>().BaseLayer = 2;
            }
            if (i != 2)
            {
                child.AddComponent<ParticleSystem>();
            }
        }
        layerSet.SetTargetLowLayer();
        // Only the first child has both components, so it gets TargetLayer 100 plus BaseLayer 2;
        // the others keep the 5 set above.
        Assert.Equal(new[] { 102, 5, 5 }, System.Array.ConvertAll(renderers, renderer => renderer.sortingOrder));
    }

    [Fact]
    public void UVMoveAnimationWaitsThenStepsThroughTheSheetAndWraps()
    {
        GameObject flipbook = new GameObject();
        UVMoveAnimation animation = flipbook.AddComponent<UVMoveAnimation>();
        Material material = new Material();
        animation.TargetRenderer = material;
        animation.HorizontalNumber = 4;
        animation.delay = 0.5f;
        animation.waitToBegin = 1f;
        animation.NeedFrame = 6;
        Time.deltaTime = 0.5f;
        flipbook.SendMessage("Start");
        // An x scale of 0.25 matches four columns, a y scale of 0.5 means two rows, and the first
        // frame sits on the upper row at y 0.5.
        Assert.Equal(new Vector2(0.25f, 0.5f), material.GetTextureScale("_MainTex"));
        Vector2 firstFrame = new Vector2(0f, 0.5f);
        Assert.Equal(firstFrame, material.GetTextureOffset("_MainTex"));
        // Two LateUpdates of waiting, then one frame each: frame 5 is on the second row, frame 6 wraps.
        for (int i = 1; i <= 8; i++)
        {
            flipbook.SendMessage("LateUpdate");
            if (i == 2)
            {
                Assert.Equal(firstFrame, material.GetTextureOffset("_MainTex"));
            }
            if (i == 7)
            {
                // By the seventh call, two calls of waiting and five one-frame steps have passed,
                // since delay equals deltaTime. That shows the sixth frame: second column (x 0.25)
                // of the lower row (y 0).
                Assert.Equal(new Vector2(0.25f, 0f), material.GetTextureOffset("_MainTex"));
            }
        }
        // The eighth step goes past NeedFrame and lands back on the first frame.
        Assert.Equal(firstFrame, material.GetTextureOffset("_MainTex"));
    }
}
