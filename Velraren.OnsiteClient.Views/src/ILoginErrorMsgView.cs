/*
 * Login error display holding a message and a LoginErrorType, with methods to render and clear it.
 */
namespace Velraren.OnsiteClient.Views
{
    using Velraren.OnsiteClient.AppInfrastructure.Enums;
    using System;

    public interface ILoginErrorMsgView
    {
         String ErrorMsg { get; set; }

         LoginErrorType ErrorType { get; set; }

         void RenderErrorMsg();

         void ClearErrorMsg();
    }
}
