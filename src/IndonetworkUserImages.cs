/*
 * Declares two empty classes. As deserialization targets they keep none of the JSON fields.
 */
namespace Obsalin
{
    public class IndonetworkUserImages { }

    public class IndonetworkShowroomAddress { }
}
