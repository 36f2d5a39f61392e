/*
 * Returns where a main-camera ray through a screen point crosses the world z = 0 plane.
 */
using UnityEngine;

public class FGBase : MonoBehaviour
{
	public static Vector3 baseGetWorldPos( Vector2 screenPos )
	{
		// カメラからスクリーン座標に向かって伸びるレイ
		Ray ray;
		ray = Camera.main.ScreenPointToRay( screenPos );
		
		// Zを0、つまりXY平面として交差判定
		var distance = -ray.origin.z / ray.direction.z;
		
		// 交点をワールド座標で返す
		return ray.GetPoint( distance );
	}
}
