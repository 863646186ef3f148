/*
 * Attaches to an object that is both an ISupportSelectControl and a Windows Forms Control,
 * subscribing in the constructor to its Click, MouseEnter and Paint events. Both fields hold the
 * same instance under the two types.
 */
using Velraren.OnsiteClient.Views;
using System;
using Velraren.OnsiteClient.Entity;

using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
  public  class SelectStateHandler
    {
        private readonly ISupportSelectControl _control;
        private readonly Control _realControl;

        public SelectStateHandler(ISupportSelectControl control)
        {
            if (control == null)
            {
                throw new ArgumentNullException(nameof(control));
            }

            // The event subscriptions below need a Control, so any other implementation throws.
            if (!(control is Control))
            {
                throw new NotSupportedException();
            }

            this._control = control;
            this._realControl = control as Control;

            // Handlers are never detached, so the control keeps this object alive.
            this._realControl.Click += _realControl_Click;
            this._realControl.MouseEnter += _realControl_MouseEnter;
            this._realControl.Paint += _realControl_Paint;
        }

        private void _realControl_Paint(object sender, PaintEventArgs e)
        {
        }

        private void _realControl_MouseEnter(object sender, EventArgs e)
        {
        }

        private void _realControl_Click(object sender, EventArgs e)
        {
        }
    }
}
