using engine.data;

namespace engine.data
{
}
