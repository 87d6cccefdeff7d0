/*
 * Base for view models: OnPropertyChanged raises PropertyChanged and, by default, names the
 * calling property through CallerMemberName.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BeautyApp
{
	public class BaseViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
