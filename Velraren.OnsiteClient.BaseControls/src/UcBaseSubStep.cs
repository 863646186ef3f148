/*
 * Base for one page of a step container. Both checks return true here, and UcBaseStepContainer
 * asks the current page through them before ToNextStep or ToPrevStep moves on, so an override that
 * returns false blocks that move.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.BaseControls
{
    public class UcBaseSubStep : UcBase, ISubStepView
    {
        private IContainer components;

        public UcBaseSubStep()
        {
            InitializeComponent();
        }


        #region ISubStepView 成员

        public IStepContainerView OwnerStepContainerView { get; protected set; }

        /// <summary>
        /// 是否可以转向下一步，默认返回true;
        /// </summary>
        /// <returns></returns>
        public virtual bool CanToNextStep()
        {
            return true;
        }

        /// <summary>
        /// 是否可以转向上一步，默认返回true;
        /// </summary>
        /// <returns></returns>
        public virtual bool CanToPrevStep()
        {
            return true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode None keeps step pages at their designed pixel size.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.None;
        }
    }
}
