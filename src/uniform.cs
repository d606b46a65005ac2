/*
 * Picks one of five goalkeeper textures at random at start.
 */
using UnityEngine;

[System.Serializable]
public class uniform : MonoBehaviour
{
	public Texture2D[] textures;
	
	public GameObject goalkeeper;
	
	void  Start ()
	{
		int num = 0;
		// A value from 1 to 2999 modulo 5 gives 0 to 4, so 2003 gives 3; textures needs five
		// entries.
		num = Random.Range(1, 3000) % 5;
		Debug.Log("random no   =   " + num);
		goalkeeper.renderer.material.mainTexture = textures[num];
	}
}
