/*
 * Sample-rate codes; the first five members each occupy one distinct bit.
 */
namespace Swan.IPCAS.Command;

public enum SampleRate
{
    _8KHZ = 1 << 0,
    _16KHZ = 1 << 1,
    _32KHZ = 1 << 2,
    _44KHZ = 1 << 3,
    _48KHZ = 1 << 4,
    _96KHZ = 17,
    _22KHZ = 18
}
