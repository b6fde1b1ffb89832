/*
 * Declares six screen descriptors that add nothing to ViewDescriptor. Each differs only by the
 * type tag its View attribute supplies, so the tag alone decides which of these classes a screen
 * is. A new plain screen type needs only another empty class with its own unique tag.
 */
namespace Glad.Api.Models
{
	// Screens whose payload is read only through the ViewDescriptor members.

	[View(Type = "message-list")]
	public class MessagesListViewDescriptor : ViewDescriptor
	{
		public MessagesListViewDescriptor()
		{
		}
	}

	[View(Type = "message-detail")]
	public class MessageDetailViewDescriptor : ViewDescriptor
	{
		public MessageDetailViewDescriptor()
		{
		}
	}

	[View(Type = "group-list")]
	public class GroupListViewDescriptor : ViewDescriptor
	{
		public GroupListViewDescriptor()
		{
		}
	}

	[View(Type = "group-gallery-view")]
	public class GroupGalleryViewDescriptor : ViewDescriptor
	{
		public GroupGalleryViewDescriptor()
		{
		}
	}

	[View(Type = "invite-guest-list-view")]
	public class InvitedGuestsListViewDescriptor : ViewDescriptor
	{
		public InvitedGuestsListViewDescriptor()
		{
		}
	}

	[View(Type = "suggestion-review-view")]
	public class SuggestionReviewViewDescriptor : ViewDescriptor
	{
		public SuggestionReviewViewDescriptor()
		{
		}
	}
}
