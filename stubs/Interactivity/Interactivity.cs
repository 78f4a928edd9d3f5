// Stand-in for System.Windows.Interactivity (Blend SDK behaviours): Behavior<T> attached to an element by code.
namespace System.Windows.Interactivity
{
    public abstract class Behavior<T> : DependencyObject where T : DependencyObject
    {
        T associated;
        protected T AssociatedObject => associated;
        public void Attach(T obj) { associated = obj; OnAttached(); }
        public void Detach() { OnDetaching(); associated = null; }
        protected virtual void OnAttached() { }
        protected virtual void OnDetaching() { }
    }
}
