/*
 * Opens and closes a panel by playing its Animator's Open or Close state from the start. Once the
 * Close state has played through, the object is deactivated. Open stops any pending deactivation,
 * so a panel reopened during its close animation stays visible.
 */
using System.Collections;
using UnityEngine;

//meni koji se otvara i zatvara kroz svoj Animator; zatvoren meni je neaktivan
[RequireComponent(typeof(Animator))]
public class Menu : MonoBehaviour
{
	static readonly int openStateHash = Animator.StringToHash("Base Layer.Open");
	static readonly int closeStateHash = Animator.StringToHash("Base Layer.Close");

	public void Open()
	{
		gameObject.SetActive(true);
		StopAllCoroutines();
		GetComponent<Animator>().Play(openStateHash, -1, 0f);
	}

	public void Close()
	{
		if (gameObject.activeInHierarchy)
		{
			GetComponent<Animator>().Play(closeStateHash, -1, 0f);
			StartCoroutine(DisableAfterAnimation());
		}
	}

	IEnumerator DisableAfterAnimation()
	{
		do
		{
			yield return null;
		} while (GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);

		gameObject.SetActive(false);
	}
}
