/*
 * Typed list of exhibits, pairing EntityList behavior with the IExhibits contract.
 */
namespace ZalsaRen.Integration.Sanction.ComFacade
{
    public class Exhibits : EntityList<IExhibit>, IExhibits
    {
    }
}
