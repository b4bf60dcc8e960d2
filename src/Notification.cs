/*
 * Carries sender, name and payload to observers. The two-argument form leaves data null, so a
 * receiver that casts data needs the three-argument form.
 */
using UnityEngine;
using System;

public class Notification 
{
	public Component sender;
	public string name;
	public System.Object data;
	
	public Notification (Component aSender, string aName )
	{
		sender = aSender;
		name = aName;
		data = null;
	}
	
	public Notification (Component aSender, string aName, System.Object aData)
	{
		sender = aSender;
		name = aName;
		data = aData;
	}
}
