/*
 * Effect created over the network that reads its target Hero's view ID from the instantiation
 * data. At Start it calls hitByLightening on that Hero and invokes DestroyNetworkObject one second
 * later.
 */
using UnityEngine;
using uLink;

public class Lightening : SparkBehaviour {
	public Hero target = null;

	// Use this for initialization
	void Start () {
		target.hitByLightening ();

		Invoke("DestroyNetworkObject", 1);
	}

	void uLink_OnNetworkInstantiate(uLink.NetworkMessageInfo info){
		target = this.GetComponentByViewID<Hero> (info.networkView.initialData.Read<uLink.NetworkViewID> ());
	}
}
