/*
 * Asset of per-ship stats (speeds, power, health, range, reload), created from the Properties
 * asset menu.
 */
using UnityEngine;

[CreateAssetMenu(menuName="Properties")]
public class Properties : ScriptableObject {
	private float rotateSpeed;

	public float MovingSpeed;
	public float RotateSpeed;
	public float GunPower;
	public float HitPower;
	public float HealthPoint;
	public float ShotRange;
	public float ReloadSpeed;
}
