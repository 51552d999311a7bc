/*
 * Abstracts how messages are shown: a modal box that returns the pressed button, and a timed
 * message that closes itself.
 */
using System.Windows;

namespace RouteLib.UI.ViewModels
{
    public interface IMessageInterface
    {
        MessageBoxResult ShowMessage(string text, string title, MessageBoxButton button, Window owner = null);
        void ShowAutoClosingMessage(string text, string caption, int timeout);
    }
}
