/*
 * Extends FGBase with a static drag finger index starting at -1 and five assignable scene object
 * references.
 */
using UnityEngine;

public class Stage8FGReceiver : FGBase
{
	public static int dragFingerIndex = -1;

	public GameObject longPressObject;
	public GameObject goMoveKey;
	public GameObject fukidashi3;
	public GameObject fukidashi4;
	public GameObject fukidashi5;

	void Awake ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
