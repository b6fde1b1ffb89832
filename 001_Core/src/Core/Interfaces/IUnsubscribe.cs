namespace Core.Interfaces
{
	/// <summary>
	/// Lets an object drop its event subscriptions.
	/// </summary>
	public interface IUnsubscribe
	{
		void Unsubscribe ();
	}
}
