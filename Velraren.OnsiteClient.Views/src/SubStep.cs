/*
 * SubStep builds its ISubStepView lazily through a stored factory and builds a new one whenever
 * the held view is null or its Control has been disposed. StepChangeEventArgs pairs a step id with
 * an optional SubStep.
 */
namespace Velraren.OnsiteClient.Views
{
    using System;
    using System.Windows.Forms;
    
    public class SubStep
    {
        private ISubStepView _view;

        public SubStep(Func<ISubStepView> creator)
        {
            if (creator == null)
                throw new ArgumentNullException("creator");
            Creator = creator;
        }

        public ISubStepView View
        {
            get
            {
                // The cast treats every view as a Control, so a view that is not a Control throws
                // InvalidCastException here instead of being rebuilt.
                if (_view == null || ((Control)(object)_view).IsDisposed)
                {
                    _view = Creator.Invoke();
                }
                return _view;
            }
        }

        public Func<ISubStepView> Creator
        {
            get;
            private set;
        }
    }
    
    public class StepChangeEventArgs : System.EventArgs
    {
        public StepChangeEventArgs(int stepId, SubStep stepView = null)
        {
            StepId = stepId;
            StepView = stepView;
        }
        public int StepId { get; private set; }
        public SubStep StepView { get; private set; }
    }
    
}
