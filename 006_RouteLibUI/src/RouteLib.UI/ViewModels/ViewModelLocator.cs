/*
 * Keeps a static registry of view models by key that every locator instance reads. Registering
 * under a key that is already used replaces the earlier model.
 */
using FirstFloor.ModernUI.Windows.Navigation;
using System.Collections.Generic;

namespace RouteLib.UI.ViewModels
{
    public class ViewModelLocator
    {
        static Dictionary<string, object> viewModels = new Dictionary<string, object>();

        public static void RegisterModel(object viewModel)
        {
            // The key is the runtime type's short name, so two models of the same class share one
            // entry and the later one wins.
            viewModels[viewModel.GetType().Name] = viewModel;
        }

        public static void RegisterModel(string key, object viewModel)
        {
            viewModels[key] = viewModel;
        }

        /// <summary>
        /// Removing a key that is not registered leaves the registry unchanged.
        /// </summary>
        public static void UnRegister(string key)
        {
            try
            {
                ViewModelLocator.viewModels.Remove(key);
            }
            catch (KeyNotFoundException) { }
        }

        public static void Clear()
        {
            ViewModelLocator.viewModels.Clear();
        }

        /// <summary>
        /// Returns null until a model is registered under "PointWindowViewModel", so a binding sees
        /// null rather than an exception before registration.
        /// </summary>
        public object PointWindowViewModel
        {
            get
            {
                if (viewModels.ContainsKey("PointWindowViewModel"))
                    return viewModels["PointWindowViewModel"];
                else
                    return null;
            }
        }
    }
}
