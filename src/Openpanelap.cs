/*
 * Each click toggles the store panel. Opening sets the cameraplayer camera's culling mask to 0 so
 * it renders nothing, then shows the panel. Closing hides the panel and restores layercamera.
 */
using System;
using UnityEngine;

[Serializable]
public class Openpanelap : MonoBehaviour
{
	[NonSerialized]
	public static bool open;

	public GameObject panelstore;

	public LayerMask layercamera;

	public Openpanelap()
	{
	}

	public virtual void Start()
	{
		open = false;
	}

	public virtual void OnClick()
	{
		if (!open)
		{
			GameObject.FindGameObjectWithTag("cameraplayer").camera.cullingMask = 0;
			NGUITools.SetActive(panelstore, true);
			open = true;
		}
		else
		{
			NGUITools.SetActive(panelstore, false);
			GameObject.FindGameObjectWithTag("cameraplayer").camera.cullingMask = (int)layercamera;
			open = false;
		}
	}

	public virtual void Main()
	{
	}
}
