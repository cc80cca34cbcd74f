namespace eboxcore.route.hard
{
    public interface IHard
    {
        void BuildRoute(MapBuilder<SubNode> mapBuilder, LogicLine logic);
    }
}
