/*
 * Maps each action type string to a factory that builds a new action object; ViewExtensions uses
 * these factories when it reads JSON into BaseAction instances.
 */
using System;
using System.Collections.Generic;

using Glad.Api.Models.Actions;
using Newtonsoft.Json;

namespace Glad.Api.Models.Actions
{
	public static class ActionExtensions
	{
		/// <summary>
		/// Lookup ignores case, so "Call-Action" still yields a CallAction. For each action class
		/// shown, the key equals its [Action] Type, so the type written out reads back as the same
		/// class. A duplicate key, even one that differs only in case, makes this initializer throw
		/// on first use.
		/// </summary>
		public static Dictionary<string, Func<BaseAction>> ActionFactories = new Dictionary<string, Func<BaseAction>>(StringComparer.OrdinalIgnoreCase)
		{
			{"url-action", () => new ViewUrlAction()},
			{"email-action", () => new EmailAction()},
			{"call-action", () => new CallAction()},
			{"invite-action", () => new InviteOthersAction()},
			{"view-action", () => new ViewAction()},
			{"map-action", () => new MapAction()},
			{"share-action", () => new ShareAction()},
			{"sms-action", () => new SmsAction()},
			{"external-map-action", () => new ExternalMapAction()},
			{"invite-remove", () => new RemoveInviteAction()},
			{"favorite-action", () => new FavoriteAction()},
			{"facebook-action", () => new FacebookAction()},
			{"change-reservation", () => new ChangeReservationAction()},
			{"view-root-action", () => new ViewRootAction()}
		};
	}
}
