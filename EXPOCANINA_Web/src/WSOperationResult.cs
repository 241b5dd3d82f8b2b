namespace EXPOCANINA_Web
{
    /// <summary>
    /// Esito di un'operazione sul web service
    /// </summary>
    public class WSOperationResult
    {
        public bool OperationSuccess;
        public string Message = string.Empty;
        public object ResultObj;

        public WSOperationResult()
        {
        }

        public WSOperationResult(bool operationSuccess, string message)
        {
            OperationSuccess = operationSuccess;
            Message = message;
        }
    }
}
