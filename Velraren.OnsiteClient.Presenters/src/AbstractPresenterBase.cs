/*
 * Base presenter that pairs one view with one model for an entity type and creates a background
 * work executer bound to that view. It also gives subclasses helpers for UI-thread calls and
 * progress reporting. Initialization runs PreInitView, then the subclass's DoInitView, with the
 * same arguments.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;

namespace Velraren.OnsiteClient.Presenters
{
    public abstract class AbstractPresenterBase<TEntity> : IPresenterBase<TEntity> where TEntity : BaseEntity, new()
    {
        private readonly IViewBase _viewBase;
        private readonly IModelBase<TEntity> _modelBase;

        protected abstract void DoInitView(params string[] args);

        protected AbstractPresenterBase(IViewBase viewBase, IModelBase<TEntity> modelBase)
        {
            _viewBase = viewBase;
            // Only the model is checked for null; the view is stored as given.
            _modelBase = modelBase ?? throw new ArgumentNullException("modelBase");
            WorkExecuter = new BackWorkExecuter(viewBase);
        }
        protected virtual void ShowProgress(int progress, string message = "")
        {

            // Progress goes out on the event bus under the "ProgressChanged" name, not to this
            // presenter's view, so every subscriber to that name receives it.
            EventBus.Publish("ProgressChanged", new ProgressChangedEventArgs(progress, message));

        }
        public BackWorkExecuter WorkExecuter { get; private set; }

        protected void UiInvoke(Action action)
        {
            // A null action is ignored rather than passed to the view.
            if (action != null)
                CurrentView.UiInvoke(action);
        }

        protected virtual void PreInitView(params string[] args)
        {
        }

        public virtual void InitView(params string[] args)
        {
            // The empty virtual hook runs first so overrides can prepare state before DoInitView
            // uses the arguments.
            PreInitView(args);
            DoInitView(args);
        }

        public IViewBase CurrentView => _viewBase;

        public IModelBase<TEntity> CurrentModel => _modelBase;
    }
}
