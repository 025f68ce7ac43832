using UnityEngine;

/// <summary>
/// Only stores two indices; which list and which array they refer to is decided by the code that
/// reads them.
/// </summary>
public class poolIndex : MonoBehaviour {
	public int index; //в списке
	public int number; //индекс в массиве
}
