using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine.</summary>
public abstract class Scene
{
	protected Scene() { Engine.Reset(); }

	/// <summary>A scene object with the components a scene would give it.</summary>
	protected static GameObject Obj(string name, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		return go;
	}
}
