using System;
using System.Collections.Generic;
using LitJSON;
using MiniJSON;
using UnityEngine;

/// <summary>
/// Passes each plugin callback to EventHandler.Instance; only messages and deleted-message counts
/// are converted first.
/// </summary>
public class SELLATOPlugins : MonoBehaviour
{
		
		
		private void Awake ()
		{
				// Kept across scene loads so plugin callbacks still have a receiver after a scene
				// change.
				DontDestroyOnLoad (transform.gameObject);
		}
		
		/// <summary>
		/// GCM - Calling when registration with GCM is unsuccessful
		/// </summary>
		/// <param name="errorId">
		/// A <see cref="System.String"/>
		/// </param>
		private void OnError (string errorId)
		{
				EventHandler.Instance.GCMOnError (errorId);
		}
		
		/// <summary>
		/// GCM - Calling when registration with GCM is successful and the device received push notification
		/// </summary>
		/// <param name="message">
		/// A <see cref="System.String"/>
		/// </param>
		private void OnMessage (string message)
		{
				// dValue is null when the payload is not a JSON object, for example a top-level
				// array, so GCMOnMessage must handle a null dictionary.
				var dValue = Json.Deserialize (message) as Dictionary<string,object>;

				EventHandler.Instance.GCMOnMessage (dValue);
		}
		
		/// <summary>
		/// GCM - Calling upon successful registration with C2DM
		/// </summary>
		/// <param name="registrationId">
		/// A <see cref="System.String"/>
		/// </param>
		private void OnRegistered (string registrationId)
		{
				EventHandler.Instance.GCMOnRegistered (registrationId);
		}
		
		/// <summary>
		/// GCM - Calling upon successful unregistration from C2DM
		/// </summary>
		/// <param name="registrationId">
		/// A <see cref="System.String"/>
		/// </param>
		private void OnUnregistered (string registrationId)
		{
				EventHandler.Instance.GCMOnUnregistered (registrationId);
		}
		
		/// <summary>
		/// GCM - Calling when C2DM is deleted lost (e.g. uninstall the app)
		/// </summary>
		/// <param name="total">
		/// A <see cref="System.String"/>
		/// </param>
		private void OnDeleteMessages (string total)
		{
				// Convert.ToInt32 gives 0 for a null count, and throws on text that is not a whole
				// number or lies outside the int range. The throw happens before the dispatcher is
				// called.
				int tempStr = System.Convert.ToInt32 (total);

				EventHandler.Instance.GCMOnDeleteMessages (tempStr);
		}

  
		/// <summary>
		/// GCM - Return the email address registered. This may return NULL if no email address is registered. 
		/// </summary>
		/// <param name="account">
		/// A <see cref="System.String"/>
		/// </param>
		private void OnGetAccount (string account)
		{
				EventHandler.Instance.GCMOnGetAccount (account);
		}
		
		/// <summary>
		/// GCM - Calling when register to our server is successful. 
		/// </summary>
		/// <param name="registrationId">
		/// A <see cref="System.String"/>
		/// </param>
		private void OnRegisterOnSever (string registrationId)
		{
				EventHandler.Instance.GCMOnRegisterOnSever (registrationId);
		}
		
}
