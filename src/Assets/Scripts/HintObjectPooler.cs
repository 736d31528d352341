using UnityEngine;

//pool objekata za hint: deca ovog objekta
public class HintObjectPooler : MonoBehaviour
{
	public static HintObjectPooler instance;

	protected virtual void Awake()
	{
		instance = this;
	}

	// An inactive object of the pool, or null
	public GameObject GetPooledObject()
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			if (!transform.GetChild(i).gameObject.activeSelf)
			{
				return transform.GetChild(i).gameObject;
			}
		}
		return null;
	}
}
