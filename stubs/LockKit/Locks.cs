// Stand-ins for the four lock components of the lock-picking kit that LHcontainer drives: outside
// code, not part of this game. Each holds only what LHcontainer reads and sets; no puzzle runs.
using UnityEngine;

public class LHlock : MonoBehaviour
{
	public string requiredTool = "";
	public static int requiredToolIndex;
	public Transform lockParent;
	public GameObject activator;
}

public class LHsafeLock : MonoBehaviour
{
	public string requiredTool = "";
	public int requiredToolIndex;
	public Transform lockParent;
	public GameObject activator;
}

public class LHbombLock : MonoBehaviour
{
	public string requiredTool = "";
	public static int requiredToolIndex;
	public Transform lockParent;
	public GameObject activator;
}

public class LHpanelLock : MonoBehaviour
{
	public string requiredTool = "";
	public static int requiredToolIndex;
	public Transform lockParent;
	public GameObject activator;
}
