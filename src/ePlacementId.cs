/*
 * Declares ePlacementId in the RRMediation namespace, an enum with no values.
 */
namespace RRMediation {

    public enum ePlacementId {
    }
}
