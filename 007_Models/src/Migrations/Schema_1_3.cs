namespace Sherpa.Data.Migrations
{

}
