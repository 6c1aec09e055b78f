// Stand-in for Caliburn.Micro 1.x (the MVVM framework the code is written against): only the
// members this solution calls. NuGet serves only Caliburn.Micro.Core 5, whose event aggregator is
// asynchronous and matches no caller here.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace Caliburn.Micro
{
    /// <summary>Marker for a subscriber of the event aggregator.</summary>
    public interface IHandle
    {
    }

    /// <summary>A subscriber that handles messages of type T.</summary>
    public interface IHandle<TMessage> : IHandle
    {
        void Handle(TMessage message);
    }

    public interface IEventAggregator
    {
        void Subscribe(object instance);
        void Unsubscribe(object instance);
        void Publish(object message);
    }

    /// <summary>
    /// Delivers each published message, synchronously and on the publisher's thread, to every
    /// subscriber that implements IHandle of the message's type (or of a type it derives from).
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly List<object> _subscribers = new List<object>();

        public void Subscribe(object instance)
        {
            lock (_subscribers)
            {
                if (!_subscribers.Contains(instance))
                    _subscribers.Add(instance);
            }
        }

        public void Unsubscribe(object instance)
        {
            lock (_subscribers)
                _subscribers.Remove(instance);
        }

        public void Publish(object message)
        {
            object[] subscribers;
            lock (_subscribers)
                subscribers = _subscribers.ToArray();

            Type messageType = message.GetType();
            foreach (object subscriber in subscribers)
            {
                foreach (Type handler in subscriber.GetType().GetInterfaces())
                {
                    if (handler.IsGenericType && handler.GetGenericTypeDefinition() == typeof(IHandle<>)
                        && handler.GetGenericArguments()[0].IsAssignableFrom(messageType))
                    {
                        try
                        {
                            handler.GetMethod("Handle").Invoke(subscriber, new[] { message });
                        }
                        catch (TargetInvocationException ex)
                        {
                            throw ex.InnerException;
                        }
                    }
                }
            }
        }
    }

    public interface INotifyPropertyChangedEx : INotifyPropertyChanged
    {
        void NotifyOfPropertyChange(string propertyName);
    }

    /// <summary>Raises PropertyChanged by name or by a property expression.</summary>
    public class PropertyChangedBase : INotifyPropertyChangedEx
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyOfPropertyChange(string propertyName)
        {
            RaisePropertyChangedEventImmediately(propertyName);
        }

        public void NotifyOfPropertyChange<TProperty>(Expression<Func<TProperty>> property)
        {
            MemberExpression member = property.Body as MemberExpression;
            if (member == null)
                member = (MemberExpression)((UnaryExpression)property.Body).Operand;
            NotifyOfPropertyChange(member.Member.Name);
        }

        public void RaisePropertyChangedEventImmediately(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public interface IObservableCollection<T> : IList<T>, INotifyPropertyChangedEx, System.Collections.Specialized.INotifyCollectionChanged
    {
    }

    /// <summary>An observable collection that also raises the Ex notification.</summary>
    public class BindableCollection<T> : ObservableCollection<T>, IObservableCollection<T>
    {
        public BindableCollection()
        {
        }

        public BindableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public void NotifyOfPropertyChange(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }

    public interface IHaveActiveItem
    {
    }

    public interface IScreen
    {
    }

    /// <summary>A view model that knows the view it is shown in.</summary>
    public class ViewAware : PropertyChangedBase
    {
        private object _view;

        public void AttachView(object view)
        {
            _view = view;
        }

        public object GetView()
        {
            return _view;
        }
    }

    public class Screen : ViewAware, IScreen
    {
    }

    public interface IWindowManager
    {
    }

    public interface ILog
    {
        void Info(string format, params object[] args);
        void Warn(string format, params object[] args);
        void Error(Exception exception);
    }

    /// <summary>Finds a model's view by convention: SomethingViewModel is shown by SomethingView.</summary>
    public static class ViewLocator
    {
        public static UIElement LocateForModel(object model, DependencyObject displayLocation, object context)
        {
            Type modelType = model.GetType();
            string viewName = modelType.FullName.Replace("ViewModel", "View");
            Type viewType = modelType.Assembly.GetType(viewName)
                ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(viewName)).FirstOrDefault(t => t != null);
            if (viewType == null)
                return new System.Windows.Controls.TextBlock { Text = "Cannot find view for " + modelType };
            UIElement view = (UIElement)Activator.CreateInstance(viewType);
            FrameworkElement element = view as FrameworkElement;
            if (element != null)
                element.DataContext = model;
            return view;
        }
    }

    /// <summary>
    /// Joins a view to its view model: the view model becomes the view's DataContext, and each
    /// named button calls the view model's parameterless method of the same name.
    /// </summary>
    public static class ViewModelBinder
    {
        public static void Bind(object viewModel, DependencyObject view, object context)
        {
            FrameworkElement element = view as FrameworkElement;
            if (element != null)
                element.DataContext = viewModel;
            ViewAware viewAware = viewModel as ViewAware;
            if (viewAware != null)
                viewAware.AttachView(view);
            foreach (Button button in NamedButtons(view))
            {
                MethodInfo method = viewModel.GetType().GetMethod(button.Name, Type.EmptyTypes);
                if (method != null)
                    button.Click += (sender, e) => method.Invoke(viewModel, null);
            }
        }

        private static IEnumerable<Button> NamedButtons(DependencyObject parent)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                DependencyObject element = child as DependencyObject;
                if (element == null)
                    continue;
                Button button = element as Button;
                if (button != null && !string.IsNullOrEmpty(button.Name))
                    yield return button;
                foreach (Button inner in NamedButtons(element))
                    yield return inner;
            }
        }
    }
}
