/*
 * Checks that a definition's table is built afresh on each read, that a clone is a separate but
 * equal object, and that definitions of different types are unequal.
 */
using System.Reflection;
using Xunit;

public class DefinitionTests {

    /// <summary>
    /// Fills a private serialized field as Unity's serializer does.
    /// </summary>
    private static void Serialize(object aDefinition, string aField, object aValue) {
        // GetField on the runtime type finds no private field declared in a base class, so a wrong
        // name ends in a NullReferenceException.
        aDefinition.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(aDefinition, aValue);
    }

    [Fact]
    public void AmazonTableCloneAndEquality() {
        AmazonDefinition amazon = new AmazonDefinition();
        Serialize(amazon, "amazonAppKey", "KEY");
        Assert.NotSame(amazon.AmazonHashtable, amazon.AmazonHashtable);
        Assert.Equal("KEY", amazon.AmazonHashtable["app_key"]);

        AmazonDefinition clone = (AmazonDefinition)amazon.Clone();
        Assert.NotSame(amazon, clone);
        Assert.Equal("KEY", clone.AmazonAppKey);
        Assert.True(amazon.EqualByProperties(clone));

        Serialize(clone, "amazonAppKey", "OTHER");
        Assert.False(amazon.EqualByProperties(clone));
        Assert.False(new AndroidDefinition().EqualByProperties(new TwitterDefinition()));
    }
}
