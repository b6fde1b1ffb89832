/*
 * Adds nothing to TabViewModel; it only gives this tab its own type.
 */
namespace Core.ViewModels
{
    public class MyStayViewModel : TabViewModel
    {
        public MyStayViewModel()
        {
        }
    }
}
