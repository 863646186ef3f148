/*
 * Connection states of an external device. Disconnected is 0, so an unset value reads as
 * disconnected.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.Enums
{
    public enum ExternalDeviceState{
		Connected =1,
		Disconnected=0,
        /// <summary>设施已损坏</summary>
        Broken=2,
        /// <summary>未知</summary>
        Unknown=-1,
        Normal=Connected,
        Available=Connected,
        Opened=Connected,
        Offline=Disconnected,
	}
}
