/* Stand-in for glaux's auxDIBImageLoadA: reads an uncompressed 24-bit .bmp into RGB bytes,
   bottom row first; NULL when the file can't be read. */
#include <stdio.h>
#include <stdlib.h>

typedef struct { int sizeX, sizeY; unsigned char *data; } _AUX_RGBImageRec;

_AUX_RGBImageRec *auxDIBImageLoadA(const char *path) {
    struct __attribute__((packed)) { char magic[2]; int size, reserved, offset, header, w, h; short planes, bits; int compression; } bmp;
    FILE *file = fopen(path, "rb");
    if (!file) return NULL;
    _AUX_RGBImageRec *image = NULL;
    if (fread(&bmp, sizeof bmp, 1, file) == 1 && bmp.magic[0] == 'B' && bmp.magic[1] == 'M' && bmp.bits == 24
            && !bmp.compression && bmp.w > 0 && bmp.h > 0) {
        size_t stride = (bmp.w * 3 + 3) & ~3, size = (size_t)bmp.w * bmp.h * 3;
        unsigned char *rows = malloc(stride * bmp.h);
        fseek(file, bmp.offset, SEEK_SET);
        if (fread(rows, stride, bmp.h, file) == (size_t)bmp.h) {
            image = malloc(sizeof *image);
            image->sizeX = bmp.w;
            image->sizeY = bmp.h;
            image->data = malloc(size);
            for (size_t i = 0; i < size; i++)
                image->data[i] = rows[i / 3 / bmp.w * stride + i / 3 % bmp.w * 3 + 2 - i % 3];
        }
        free(rows);
    }
    fclose(file);
    return image;
}
