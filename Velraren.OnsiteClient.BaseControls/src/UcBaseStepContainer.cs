/*
 * Runs a wizard of numbered steps. Derived views register SubStep entries by id, and ToStep,
 * ToNextStep and ToPrevStep move between them in ascending id order. Every move raises
 * OnStepChange, which the container handles itself by calling ShowStepView and RefreshProgress,
 * both empty hooks for derived classes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.BaseControls
{
    public class UcBaseStepContainer : UcBase, IStepContainerView
    {
        private IContainer components;

        public UcBaseStepContainer()
        {
            InitializeComponent();
            OnStepChange += StepContainer_OnStepChange;
        }

        private void StepContainer_OnStepChange(object sender, StepChangeEventArgs e)
        {
            if (e.StepView != null)
            {
                ShowStepView(e.StepView.View);
                RefreshProgress(e.StepId);
            }
        }


        protected virtual void ShowStepView(ISubStepView view)
        {
        }

        #region Step & View    

        /// <summary>
        /// Sorted by step id, so the next step is the next larger id, not id + 1. RegistStep
        /// rejects a duplicate id with an ArgumentException.
        /// </summary>
        private readonly SortedList<int, SubStep> _steps = new SortedList<int, SubStep>();

        protected void RegistStep(int stepId, SubStep stepView)
        {
            if (_steps.ContainsKey(stepId))
                throw new ArgumentException("步骤编号重复！");
            _steps.Add(stepId, stepView);
        }

        /// <summary>
        /// Disposes each step's view that is a Control, unless told not to; CurrentStep and
        /// CurrentStepView keep their old values.
        /// </summary>
        protected void ClearAllSteps(bool disposeStepView = true)
        {
            if (disposeStepView)
            {
                foreach (var step in _steps)
                {
                    (step.Value.View as Control)?.Dispose();
                }
            }
            _steps.Clear();
        }
        /// <summary>
        /// Removing the current step leaves CurrentStep at an id that is no longer in the list,
        /// after which ToNextStep and ToPrevStep return false.
        /// </summary>
        protected void RemoveStep(int stepIndex)
        {
            if (_steps.ContainsKey(stepIndex))
            {
                (_steps[stepIndex].View as Control)?.Dispose();
                _steps.Remove(stepIndex);
            }
        }

        /// <summary>
        /// 进行下一步
        /// </summary>
        ///<returns>true :跳转到下一步成功；false:跳转下一步失败。</returns>
        public virtual bool ToNextStep()
        {
            // Needs a registered current step. CurrentStep starts at 0, so unless id 0 exists,
            // ToStep must be called first. Example: with ids 10, 20 and 40, current 20 moves to
            // 40, and at 40 it returns false.
            var stepIds = _steps.Keys.ToList();
            var index = stepIds.IndexOf(CurrentStep);
            return index > -1 && index < stepIds.Count - 1 && _steps[CurrentStep].View.CanToNextStep() &&
                   ToStep(stepIds[index + 1]);
        }

        /// <summary>
        /// 返回上一步
        /// </summary>
        ///<returns>true :跳转到上一步成功；false:跳转上一步失败。</returns>
        public virtual bool ToPrevStep()
        {
            var stepIds = _steps.Keys.ToList();
            var index = stepIds.IndexOf(CurrentStep);
            // After a successful move back, the step just left is disposed only when its view is a
            // Form.
            if (index > 0 && _steps[CurrentStep].View.CanToPrevStep())
            {
                var thisStep = CurrentStepView;
                if (ToStep(stepIds[index - 1]))
                {
                    if (thisStep.View != null && thisStep.View is Form)
                    {
                        ((Form)thisStep.View).Dispose();
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 转到指定步骤
        /// </summary>
        /// <param name="step"></param>
        public bool ToStep(int step)
        {
            if (!_steps.ContainsKey(step))
            {
                return false;
            }
            // The event is raised before CurrentStep and CurrentStepView change, so handlers still
            // see the previous step in those properties and the new one in the event args.
            OnStepChange?.Invoke(this, new StepChangeEventArgs(step, _steps[step]));
            CurrentStep = step;
            CurrentStepView = _steps[step];
            return true;
        }

        /// <summary>
        /// 当前步骤
        /// </summary>
        public int CurrentStep { get; protected set; }
        /// <summary>
        /// 当前步骤的视图对象
        /// </summary>
        public SubStep CurrentStepView { get; private set; }

        /// <summary>
        /// 步骤变化事件
        /// </summary>
        public event EventHandler<StepChangeEventArgs> OnStepChange;

        #endregion


        #region IStepContainerView 成员

        public SortedList<int, SubStep> StepViews => _steps;

        #endregion

        protected virtual void RefreshProgress(int stepId)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.None;
        }
    }
}
