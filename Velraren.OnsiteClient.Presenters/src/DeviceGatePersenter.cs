/*
 * Acts as a thin async facade over the gate model: each public method forwards one gate operation
 * and returns the model's result unchanged. Add, update and lookup by IP read the gate being
 * edited from the view's DataContext. Delete, status update, lookup by id, listing and log writing
 * take their input as arguments or need none. The presenter keeps no state beyond the typed view
 * and model references set in the constructor.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    public class DeviceGatePersenter : AbstractPresenterBase<Gate>
    {
        protected IDeviceGateView View { get; }

        protected IDeviceGateModel Model { get; }

        public DeviceGatePersenter(IDeviceGateView view) : base(view, ModelContainer.GetComponent<IDeviceGateModel>())
        {
            // Caches typed references so the methods below avoid repeated casts; a base view or
            // model of the wrong type fails here with InvalidCastException.
            this.Model = (IDeviceGateModel)this.CurrentModel;

            View = (IDeviceGateView)this.CurrentView;
        }

        protected override void DoInitView(params string[] args)
        {
        }

        public async Task<string> AddGate()
        {
            return await this.Model.AddGate(this.View.DataContext);
        }

        public async Task<Gate> GetByIp()
        {
            // Only the Ip of the gate in DataContext is used, and DataContext must not be null
            // when this is called.
            return await this.Model.GetByIp(this.View.DataContext.Ip);
        }

        public async Task<bool> UpdateGate()
        {
            return await this.Model.UpdateGate(this.View.DataContext);
        }

        public async Task<bool> Delete(Gate gate)
        {
            return await this.Model.DeleteGate(gate);
        }

        public async Task<bool> UpdateGateStatus(Gate gate)
        {
            return await this.Model.UpdateGateStatus(gate);
        }

        public async Task<bool> InitAllGateStatus()
        {
            return await Model.InitAllGateStatus();
        }

        public async Task<System.Collections.Generic.List<Gate>> GetList()
        {
            return await Model.GetList();
        }

        public async Task<Gate> GetById(string id)
        {
            return await Model.GetById(id);
        }


        public async Task<string> AddGateLog(GateLog log)
        {
            return await this.Model.AddGateLog(log);
        }
    }
}
