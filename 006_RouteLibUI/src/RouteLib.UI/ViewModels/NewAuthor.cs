/*
 * Placeholder entry for the authors list; its Name always reads as a fixed prompt, whatever value
 * is stored.
 */
using Sherpa.Data.Models;
using System;
namespace RouteLib.UI.ViewModels
{
    public class NewAuthor : Author
    {
        public override String Name
        {
            get { return "Новый геолог..."; }
            set { base.Name = value; }
        }

        public NewAuthor()
            : base()
        {
        }
    }
}
