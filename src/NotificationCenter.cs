using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Centro de mensajes del juego: entrega cada notificacion a los observadores de ese nombre, en el
/// orden en que se registraron, por el metodo del mismo nombre (con la Notification o sin ella).
/// </summary>
public class NotificationCenter
{
	private static NotificationCenter defaultCenter;
	private Dictionary<string, List<Component>> observadores = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter()
	{
		if (defaultCenter == null)
		{
			defaultCenter = new NotificationCenter();
		}
		return defaultCenter;
	}

	public void AddObserver(Component observer, string name)
	{
		if (!observadores.ContainsKey(name))
		{
			observadores[name] = new List<Component>();
		}
		if (!observadores[name].Contains(observer))
		{
			observadores[name].Add(observer);
		}
	}

	public void PostNotification(Component aSender, string aName)
	{
		PostNotification(new Notification(aSender, aName));
	}

	public void PostNotification(Component aSender, string aName, System.Object aData)
	{
		PostNotification(new Notification(aSender, aName, aData));
	}

	void PostNotification(Notification notificacion)
	{
		List<Component> lista;
		if (!observadores.TryGetValue(notificacion.name, out lista))
		{
			return;
		}
		// Un observador destruido ya no recibe nada.
		lista.RemoveAll(observador => observador == null);
		foreach (Component observador in lista.ToArray())
		{
			observador.SendMessage(notificacion.name, notificacion, SendMessageOptions.DontRequireReceiver);
		}
	}
}
