/*
 * Checks that EntityHelper walks an entity graph through single and list references. Each entity
 * is visited once even though child points back to root.
 */
using Weltetor.Wildcat.Domain.Abstractions.Helpers;
using Weltetor.Wildcat.Domain.Abstractions.Models;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class M4EntityGraphTests
{
    private class Node : Entity
    {
        public Node Parent { get; set; }
        public Node Child { get; set; }
        public List<Node> Items { get; set; } = [];
    }

    [Fact]
    public void EntityHelper_walks_each_entity_once()
    {
        Node root = new(), child = new(), c1 = new(), c2 = new();
        root.Child = child;
        child.Parent = root;
        child.Items = [c1, c2];

        // Deeper entities come first, and list items come in reverse order.
        Assert.Equal(new IEntity[] { c2, c1, child, root }, EntityHelper.GetAllEntities(root, new()));

        var visited = new List<IEntity>();
        // ForAllEntities calls the action once per entity and returns the root it was given.
        Assert.Same(root, EntityHelper.ForAllEntities(root, visited.Add));
        Assert.Equal(4, visited.Count);
        Assert.Equal(4, visited.Distinct().Count());
    }
}
