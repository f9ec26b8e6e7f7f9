using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the program afresh and ends with no script having thrown.</summary>
public abstract class EngineTest : IDisposable
{
	protected EngineTest() { Engine.Reset(); }

	public void Dispose() { Assert.Empty(Engine.errors); }

	/// <summary>A tap on an object, as the engine passes it on.</summary>
	protected static void Tap(GameObject button) { button.SendMessage("OnMouseDown"); }

	protected static float Alpha(GameObject go) { return go.renderer.material.color.a; }
}
