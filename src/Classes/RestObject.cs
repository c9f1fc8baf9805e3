// Written from its caller (Classes/Mysuite.cs): the body type of the support-attendant request.
// Mysuite reads only the raw content of the answer, so the type carries no fields.
namespace Principal.Classes
{
    public class RestObject
    {
    }
}
