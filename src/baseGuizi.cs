/*
 * GetCanOp answers true only until onOpen stores this object's level, scene and id through
 * SQLManager.
 */
using UnityEngine;

public class baseGuizi : MonoBehaviour
{
	public int level;

	public int scene;

	public int id;

	public bool GetCanOp()
	{
		return SQLManager.GetInstance().GetOverGuiZi(level, scene, id) < 1;
	}

	public void onOpen()
	{
		SQLManager.GetInstance().SetOverGuiZi(level, scene, id);
	}
}
