using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     向导步骤容器视图
    /// </summary>
    public interface IStepContainerView
    {
        int CurrentStep { get; }
        SortedList<int, SubStep> StepViews { get; }
        /// <summary>
        /// 移动到下一步
        /// </summary>
        bool ToNextStep();
        /// <summary>
        /// 移动到上一步
        /// </summary>
        bool ToPrevStep();
        /// <summary>
        /// 转到
        /// </summary>
        bool ToStep(int step);
        event EventHandler<StepChangeEventArgs> OnStepChange;
    }
}
