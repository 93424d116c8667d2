/*
 * Typed list of exhibit pages that adds no members of its own to EntityList.
 */
namespace ZalsaRen.Integration.Sanction.ComFacade
{
    public class ExhibitPages : EntityList<IExhibitPage>, IExhibitPages
    {
    }
}
