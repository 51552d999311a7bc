using Sherpa.Data.Models;

namespace Sherpa.Data
{
}
