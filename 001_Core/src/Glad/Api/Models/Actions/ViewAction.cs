using System;

namespace Glad.Api.Models.Actions
{
    /// <summary>
    /// Action that points to a path or a nested view. It sets no icon or tracking event.
    /// </summary>
    [Action(Type = "view-action")]
    public class ViewAction : BaseAction
    {
        public ViewAction()
        {
        }

        public string Path { get; set; }
        public ViewFragmentDescriptor View { get; set; }
    }
}
