using System.ComponentModel;

namespace Logic.Objects
{
    /// <summary>
    /// Base of objects the user interface binds to: subclasses call OnPropertyChanged when a
    /// property's value changes.
    /// </summary>
    public abstract class BindableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
