/*
 * Base panel for a wizard sub-step: subclasses set the owning step container, and two virtual
 * checks report whether moving forward or back is allowed.
 */
using System;
using System.Windows.Forms;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public partial class UcBaseSubStep : UcBase, ISubStepView
    {
        public UcBaseSubStep()  
        {
            InitializeComponent();
        }

        public IStepContainerView OwnerStepContainerView { get; protected set; }

        /// <summary>
        /// Both checks allow the move by default, and subclasses override them to block navigation.
        /// </summary>
        public virtual Boolean CanToNextStep()
        {
            return true;
        }

        public virtual Boolean CanToPrevStep()
        {
            return true;
        }
    }
}
