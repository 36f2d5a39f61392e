// Stand-in for iTween, the tween library: Hash builds its table from name/value pairs; the
// tweens play no animation (there is no renderer).
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum LoopType { loop, pingPong }
	public enum EaseType { easeOutBounce }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void ShakePosition(GameObject target, Hashtable args) { }
	public static void ScaleTo(GameObject target, Hashtable args) { }
}
