// Plays the engine's part: builds a scene, calls the scripts as the engine does, prints what they did.
using System;
using LogoScripts;
using UnityEngine;

// Builds three objects by hand and sorts the layer set once, directly. It sends Start to each
// object, then runs nine frames of half a second. In each frame every object gets Update and then
// LateUpdate, and the spinner's y angle and the flipbook's texture offset are printed.
GameObject spinner = new GameObject();
spinner.AddComponent<EffectRotation>().yRotate = true;

ParticleLayerSet layerSet = new GameObject().AddComponent<ParticleLayerSet>();
layerSet.TargetLayer = 100;
Renderer[] renderers = new Renderer[3];
for (int i = 0; i < 3; i++)
{
    GameObject child = new GameObject();
    // Parenting adds the child to the layer set's child list, which is where
    // GetComponentsInChildren searches.
    child.GetComponent<Transform>().SetParent(layerSet.transform);
    child.AddComponent<ParticleSystem>();
    renderers[i] = child.AddComponent<Renderer>();
    // The third child gets no ParticleBaseInfo, so going by the layer test its renderer should
    // keep the default order 0.
    if (i < 2)
    {
        child.AddComponent<ParticleBaseInfo>().BaseLayer = i + 1;
    }
}
layerSet.SetTargetLowLayer();
Console.WriteLine($"sorting orders (BaseLayer 1, 2, none): {string.Join(", ", Array.ConvertAll(renderers, renderer => renderer.sortingOrder))}");

GameObject flipbook = new GameObject();
Material material = new Material();
flipbook.AddComponent<UVMoveAnimation>().TargetRenderer = material;

GameObject[] scene = { spinner, layerSet.gameObject, flipbook };
foreach (GameObject item in scene)
{
    // Start must run first: the material stores an offset only once one is set, and reading it
    // before that throws.
    item.SendMessage("Start");
}
Time.deltaTime = 0.5f;
for (int frame = 1; frame <= 9; frame++)
{
    foreach (string message in new[] { "Update", "LateUpdate" })
    {
        foreach (GameObject item in scene)
        {
            item.SendMessage(message);
        }
    }
    Vector2 offset = material.GetTextureOffset("_MainTex");
    Console.WriteLine($"frame {frame}: rotation y {spinner.GetComponent<Transform>().localEulerAngles.y}, texture offset ({offset.x}, {offset.y})");
}
