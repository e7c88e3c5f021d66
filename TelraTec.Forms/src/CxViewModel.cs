/*
 * Base view model that raises property-changing and property-changed notifications and reacts to
 * language-change messages. The constructor stores the navigation object, subscribes to
 * CxMessages.LanguageChange through MessagingCenter and calls OnLanguageChanged once, so derived
 * classes fill language-dependent values at creation. That call runs before any derived
 * constructor body, so overrides cannot rely on state such a body sets. Derived setters use
 * SetProperty, which skips equal values. Dispose unsubscribes from the message and clears all
 * handlers through Unbind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using PropertyChangingEventHandler = Xamarin.Forms.PropertyChangingEventHandler;
using PropertyChangingEventArgs = Xamarin.Forms.PropertyChangingEventArgs;

namespace TelraTec.Forms
{
    public abstract class CxViewModel : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Backing delegates for the two events; the accessors below replace them atomically and
        /// Unbind sets them to null.
        /// </summary>
        PropertyChangedEventHandler onPropertyChanged;
        PropertyChangingEventHandler onPropertyChanging;

        protected CxViewModel(INavigation navigation)
        {
            Navigation = navigation;

            MessagingCenter.Subscribe<object>(this, CxMessages.LanguageChange, OnLanguageChanged);

            OnLanguageChanged();
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var oldEvt = onPropertyChanged;
                PropertyChangedEventHandler original;
                // Lock-free add: combine onto a snapshot and publish only if the field still holds
                // that snapshot. If another thread changed it, CompareExchange returns the newer
                // value and the loop retries with it.
                do
                {
                    original = oldEvt;
                    var newEvt = (PropertyChangedEventHandler)Delegate.Combine(original, value);
                    oldEvt = System.Threading.Interlocked.CompareExchange(ref onPropertyChanged, newEvt, original);
                } while (oldEvt != original);
            }
            remove
            {
                var oldEvt = onPropertyChanged;
                PropertyChangedEventHandler original;
                // Same retry loop as add, with Delegate.Remove; removing a handler that is not
                // subscribed leaves the list unchanged.
                do
                {
                    original = oldEvt;
                    var newEvt = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    oldEvt = System.Threading.Interlocked.CompareExchange(ref onPropertyChanged, newEvt, original);
                } while (oldEvt != original);
            }
        }
        /// <summary>
        /// Uses the same compare-and-swap accessors as PropertyChanged, over the changing handler.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                var oldEvt = onPropertyChanging;
                PropertyChangingEventHandler original;
                do
                {
                    original = oldEvt;
                    var newEvt = (PropertyChangingEventHandler)Delegate.Combine(original, value);
                    oldEvt = System.Threading.Interlocked.CompareExchange(ref onPropertyChanging, newEvt, original);
                } while (oldEvt != original);
            }
            remove
            {
                var oldEvt = onPropertyChanging;
                PropertyChangingEventHandler original;
                do
                {
                    original = oldEvt;
                    var newEvt = (PropertyChangingEventHandler)Delegate.Remove(original, value);
                    oldEvt = System.Threading.Interlocked.CompareExchange(ref onPropertyChanging, newEvt, original);
                } while (oldEvt != original);
            }
        }

        public virtual INavigation Navigation { get; set; }

        protected void SetProperty<T>(ref T backingStore, T value, string propertyName, Action onChanged = null, Action<T> onChanging = null)
        {
            // Equal values return early with no callbacks or events. For example, storing 5 over 5
            // does nothing.
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return;

            // onChanging sees the new value while backingStore still holds the old one.
            if (onChanging != null)
                onChanging(value);

            OnPropertyChanging(propertyName);

            backingStore = value;

            // onChanged runs after the store but before PropertyChanged, so listeners see any
            // state it updates.
            if (onChanged != null)
                onChanged();

            OnPropertyChanged(propertyName);
        }

        public virtual void Dispose()
        {
            // Stops language messages before dropping handlers.
            MessagingCenter.Unsubscribe<object>(this, CxMessages.LanguageChange);

            Unbind();
        }

        public virtual void OnLanguageChanged()
        { }

        public void SendLanguageChanged()
        {
            // Every subscribed view model receives this, including the sender, because the
            // subscription does not filter by source.
            MessagingCenter.Send<object>(this, CxMessages.LanguageChange);
        }

        public void OnPropertyChanged(string propertyName)
        {
            if (onPropertyChanged == null)
                return;

            onPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void OnPropertyChanging(string propertyName)
        {
            if (onPropertyChanging == null)
                return;

            onPropertyChanging(this, new PropertyChangingEventArgs(propertyName));
        }

        public void Unbind()
        {
            // Drops every subscriber at once without going through the remove accessors. Later
            // adds start from an empty list.
            onPropertyChanged = null;
            onPropertyChanging = null;
        }

        /// <summary>
        /// Matches MessagingCenter's callback shape and forwards to the virtual overload; the
        /// sender is ignored.
        /// </summary>
        void OnLanguageChanged(object obj)
        {
            OnLanguageChanged();
        }
    }
}
