/*
 * Declares an empty class that holds no members or behavior.
 */
namespace SEOConsultant
{
    class HttpClient
    {
    }
}
