/* Stand-in for glaux's auxDIBImageLoadA: reads an uncompressed 24-bit .bmp into RGB bytes,
   bottom row first; NULL when the file can't be read. */
#include <stdio.h>
#include <stdlib.h>

typedef struct { int sizeX, sizeY; unsigned char *data; } _AUX_RGBImageRec;

static long little(const unsigned char *p, int bytes) {
    long value = 0;
    for (int i = bytes - 1; i >= 0; i--) value = value << 8 | p[i];
    return value;
}

_AUX_RGBImageRec *auxDIBImageLoadA(const char *path) {
    unsigned char header[54];
    FILE *file = fopen(path, "rb");
    if (!file) return NULL;
    _AUX_RGBImageRec *image = NULL;
    if (fread(header, 1, 54, file) == 54 && header[0] == 'B' && header[1] == 'M'
            && little(header + 28, 2) == 24 && little(header + 30, 4) == 0
            && (int)little(header + 18, 4) > 0 && (int)little(header + 22, 4) > 0) {
        int w = (int)little(header + 18, 4), h = (int)little(header + 22, 4), stride = (w * 3 + 3) & ~3;
        unsigned char *row = malloc(stride);
        image = malloc(sizeof *image);
        image->sizeX = w;
        image->sizeY = h;
        image->data = malloc((size_t)w * h * 3);
        fseek(file, little(header + 10, 4), SEEK_SET);
        for (int y = 0; y < h && image; y++) {
            if (fread(row, 1, stride, file) != (size_t)stride) {
                free(image->data);
                free(image);
                image = NULL;
                break;
            }
            for (int x = 0; x < w * 3; x += 3) {
                unsigned char *pixel = image->data + (size_t)y * w * 3 + x;
                pixel[0] = row[x + 2];
                pixel[1] = row[x + 1];
                pixel[2] = row[x];
            }
        }
        free(row);
    }
    fclose(file);
    return image;
}
