/*
 * Bridge components placed on UI button objects. TouchListener reaches each one through
 * SendMessage, calling its ButtonClicked method by name. ButtonClicked forwards the press to one
 * public method of a CameraHandler, EnergyHandler, ColorsHandler or MenuHandler assigned in the
 * inspector.
 */
using UnityEngine;

public class BokehListener : MonoBehaviour {
	/// <summary>
	/// Must be assigned in the inspector, or forwarding the press throws a null reference.
	/// </summary>
	public CameraHandler ch;
	
	/// <summary>
	/// SendMessage finds the method by name whatever its access level, so ButtonClicked can stay
	/// private. Renaming it breaks the link without an error, because the sender passes
	/// DontRequireReceiver.
	/// </summary>
	void ButtonClicked () {
		ch.BokehClicked ();
	}
}

public class DustListener : MonoBehaviour {
	public CameraHandler ch;
	
	void ButtonClicked () {
		ch.DustClicked ();
	}
}

public class FlareListener : MonoBehaviour {
	public CameraHandler ch;
	
	void ButtonClicked () {
		ch.FlareClicked ();
	}
}

public class Flow1Listener : MonoBehaviour {
	public EnergyHandler eh;
	
	void ButtonClicked () {
		eh.Flow1Clicked ();
	}
}

public class Flow2Listener : MonoBehaviour {
	public EnergyHandler eh;
	
	void ButtonClicked () {
		eh.Flow2Clicked ();
	}
}

public class Flow3Listener : MonoBehaviour {
	public EnergyHandler eh;
	
	void ButtonClicked () {
		eh.Flow3Clicked ();
	}
}

public class Flow4Listener : MonoBehaviour {
	public EnergyHandler eh;
	
	void ButtonClicked () {
		eh.Flow4Clicked ();
	}
}

public class Flow5Listener : MonoBehaviour {
	public EnergyHandler eh;
	
	void ButtonClicked () {
		eh.Flow5Clicked ();
	}
}

public class Flow6Listener : MonoBehaviour {
	public EnergyHandler eh;
	
	void ButtonClicked () {
		eh.Flow6Clicked ();
	}
}

public class Flow7Listener : MonoBehaviour {
	public EnergyHandler eh;
	
	void ButtonClicked () {
		eh.Flow7Clicked ();
	}
}

public class FogListener : MonoBehaviour {
	public ColorsHandler ch;
	
	void ButtonClicked () {
		ch.FogClicked ();
	}
}

public class LightListener : MonoBehaviour {
	public CameraHandler ch;
	
	void ButtonClicked () {
		ch.LightClicked ();
	}
}

public class Line1Listener : MonoBehaviour {
	public ColorsHandler ch;
	
	void ButtonClicked () {
		ch.Line1Clicked ();
	}
}

public class Line2Listener : MonoBehaviour {
	public ColorsHandler ch;
	
	void ButtonClicked () {
		ch.Line2Clicked ();
	}
}

public class MenuListener : MonoBehaviour {
	public MenuHandler mh;
	
	void ButtonClicked () {
		mh.MenuClicked ();
	}
}

public class MoveListener : MonoBehaviour {
	public CameraHandler ch;

	void ButtonClicked () {
		ch.MoveClicked ();
	}
}

public class PowerListener : MonoBehaviour {
	public MenuHandler mh;
	
	void ButtonClicked () {
		mh.PowerClicked ();
	}
}

public class LogParticlesCount : MonoBehaviour {
	
}
