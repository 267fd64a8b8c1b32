/*
 * Reuses every ReqBase1101 field unchanged as the 1101 request.
 */
using DordaVik.Entity.BaseLine.Request;


namespace DordaVik.Entity.Insu.Request
{
    internal class Request1101: ReqBase1101
    {
        

        
    }
}
