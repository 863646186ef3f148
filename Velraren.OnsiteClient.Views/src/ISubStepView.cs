namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     子步骤视图
    /// </summary>
    public interface ISubStepView
    {
        /// <summary>
        ///     所属的向导步骤容器
        /// </summary>
        IStepContainerView OwnerStepContainerView { get; }
        /// <summary>
        ///     能否到下一步
        /// </summary>
        bool CanToNextStep();
        /// <summary>
        ///     能否到上一步
        /// </summary>
        bool CanToPrevStep();
        
      
    }
}
